/*
 * Handles the Salvar click by running the presentation model's configuration-change command, then
 * opening the salvarPopUp dialog.
 */
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes
{
    public partial class ApresentacaoConfiguracaoPlacaEletronica
    {
        private void Salvar_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
            ModeloApresentacao.ComandoAlterarConfiguracao.Execute(null);
            // The dialog opens only after the configuration command's Execute call has returned.
            salvarPopUp.OpenDialogCommand.Execute(null);
        }
    }
}
