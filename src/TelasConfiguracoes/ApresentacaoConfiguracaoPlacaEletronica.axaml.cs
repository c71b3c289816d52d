using Solribex.Apresentacao.Avalonia.Icone;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Framework.Servicos;
using Solribex.Framework.Servicos.Conteiner;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Generico.Autenticacao;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Generico.PopUp;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Generico.RelatorioTela;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Generico.Autenticacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Generico.PopUp;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Generico.RelatorioTela;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Generico.Pesquisa;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Generico.Pesquisa;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes
{
    public partial class ApresentacaoConfiguracaoPlacaEletronica : UserControl<ModeloApresentacaoConfiguracaoPlacaEletronica>
    {
        /// <summary>
        /// Settings screen for the electronic control board; commands come from the
        /// ModeloApresentacaoConfiguracaoPlacaEletronica exposed as ModeloApresentacao.
        /// </summary>
        public ApresentacaoConfiguracaoPlacaEletronica()
        {
            // Builds the controls declared in the axaml, including salvarPopUp, so it must run
            // before any handler touches them.
            InitializeComponent();
        }
        
        private void Salvar_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            // The change is applied first so the pop-up opens after the configuration command has
            // run. Both commands are passed null as their parameter.
            ModeloApresentacao.ComandoAlterarConfiguracao.Execute(null);
            salvarPopUp.OpenDialogCommand.Execute(null);
        }
    }
}
