namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Assets {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LanguageResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LanguageResources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Assets.LanguageResou" +
                            "rces", typeof(LanguageResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AbrirDispositivo {
            get {
                return ResourceManager.GetString("AbrirDispositivo", resourceCulture);
            }
        }
        
        public static string AbrirEletronica1 {
            get {
                return ResourceManager.GetString("AbrirEletronica1", resourceCulture);
            }
        }
        
        public static string AbrirEletronica2 {
            get {
                return ResourceManager.GetString("AbrirEletronica2", resourceCulture);
            }
        }
        
        public static string ADireita {
            get {
                return ResourceManager.GetString("ADireita", resourceCulture);
            }
        }
        
        public static string AEsquerda {
            get {
                return ResourceManager.GetString("AEsquerda", resourceCulture);
            }
        }
        
        public static string AFrente {
            get {
                return ResourceManager.GetString("AFrente", resourceCulture);
            }
        }
        
        public static string AlterarConfiguracao {
            get {
                return ResourceManager.GetString("AlterarConfiguracao", resourceCulture);
            }
        }
        
        public static string AoCentro {
            get {
                return ResourceManager.GetString("AoCentro", resourceCulture);
            }
        }
        
        public static string Atras {
            get {
                return ResourceManager.GetString("Atras", resourceCulture);
            }
        }
        
        public static string AtualizarPortas {
            get {
                return ResourceManager.GetString("AtualizarPortas", resourceCulture);
            }
        }
        
        public static string Automatico {
            get {
                return ResourceManager.GetString("Automatico", resourceCulture);
            }
        }
        
        public static string Baudrate {
            get {
                return ResourceManager.GetString("Baudrate", resourceCulture);
            }
        }
        
        public static string BotaoTRC {
            get {
                return ResourceManager.GetString("BotaoTRC", resourceCulture);
            }
        }
        
        public static string BotaoTRCSelecionado {
            get {
                return ResourceManager.GetString("BotaoTRCSelecionado", resourceCulture);
            }
        }
        
        public static string Configuracoes {
            get {
                return ResourceManager.GetString("Configuracoes", resourceCulture);
            }
        }
        
        public static string ControleCEC {
            get {
                return ResourceManager.GetString("ControleCEC", resourceCulture);
            }
        }
        
        public static string ControleCECSelecionado {
            get {
                return ResourceManager.GetString("ControleCECSelecionado", resourceCulture);
            }
        }
        
        public static string ControleGRV {
            get {
                return ResourceManager.GetString("ControleGRV", resourceCulture);
            }
        }
        
        public static string ControleGRVSelecionado {
            get {
                return ResourceManager.GetString("ControleGRVSelecionado", resourceCulture);
            }
        }
        
        public static string ControleTRC {
            get {
                return ResourceManager.GetString("ControleTRC", resourceCulture);
            }
        }
        
        public static string ControleTRCSelecionado {
            get {
                return ResourceManager.GetString("ControleTRCSelecionado", resourceCulture);
            }
        }
        
        public static string ControleVRP {
            get {
                return ResourceManager.GetString("ControleVRP", resourceCulture);
            }
        }
        
        public static string ControleVRPSelecionado {
            get {
                return ResourceManager.GetString("ControleVRPSelecionado", resourceCulture);
            }
        }
        
        public static string DistanciaDeslocamento {
            get {
                return ResourceManager.GetString("DistanciaDeslocamento", resourceCulture);
            }
        }
        
        public static string FecharDispositivo {
            get {
                return ResourceManager.GetString("FecharDispositivo", resourceCulture);
            }
        }
        
        public static string FecharEletronica1 {
            get {
                return ResourceManager.GetString("FecharEletronica1", resourceCulture);
            }
        }
        
        public static string FecharEletronica2 {
            get {
                return ResourceManager.GetString("FecharEletronica2", resourceCulture);
            }
        }
        
        public static string IDBotaoTRC {
            get {
                return ResourceManager.GetString("IDBotaoTRC", resourceCulture);
            }
        }
        
        public static string IDControleCEC {
            get {
                return ResourceManager.GetString("IDControleCEC", resourceCulture);
            }
        }
        
        public static string IDControleGRV {
            get {
                return ResourceManager.GetString("IDControleGRV", resourceCulture);
            }
        }
        
        public static string IDControleTRC {
            get {
                return ResourceManager.GetString("IDControleTRC", resourceCulture);
            }
        }
        
        public static string IDControleVRP {
            get {
                return ResourceManager.GetString("IDControleVRP", resourceCulture);
            }
        }
        
        public static string IDMicrocontrolador {
            get {
                return ResourceManager.GetString("IDMicrocontrolador", resourceCulture);
            }
        }
        
        public static string IDTransmissaoGRV {
            get {
                return ResourceManager.GetString("IDTransmissaoGRV", resourceCulture);
            }
        }
        
        public static string IDTransmissaoVRP {
            get {
                return ResourceManager.GetString("IDTransmissaoVRP", resourceCulture);
            }
        }
        
        public static string InserirValor {
            get {
                return ResourceManager.GetString("InserirValor", resourceCulture);
            }
        }
        
        public static string Largura {
            get {
                return ResourceManager.GetString("Largura", resourceCulture);
            }
        }
        
        public static string LerConfiguracao {
            get {
                return ResourceManager.GetString("LerConfiguracao", resourceCulture);
            }
        }
        
        public static string ObterMicrocontroladores {
            get {
                return ResourceManager.GetString("ObterMicrocontroladores", resourceCulture);
            }
        }
        
        public static string Porta {
            get {
                return ResourceManager.GetString("Porta", resourceCulture);
            }
        }
        
        public static string PortaDispositivo {
            get {
                return ResourceManager.GetString("PortaDispositivo", resourceCulture);
            }
        }
        
        public static string PortaEletronica1 {
            get {
                return ResourceManager.GetString("PortaEletronica1", resourceCulture);
            }
        }
        
        public static string PortaEletronica2 {
            get {
                return ResourceManager.GetString("PortaEletronica2", resourceCulture);
            }
        }
        
        public static string QuantidadeSecoes {
            get {
                return ResourceManager.GetString("QuantidadeSecoes", resourceCulture);
            }
        }
        
        public static string Salvar {
            get {
                return ResourceManager.GetString("Salvar", resourceCulture);
            }
        }
        
        public static string Secao {
            get {
                return ResourceManager.GetString("Secao", resourceCulture);
            }
        }
        
        public static string Selecione {
            get {
                return ResourceManager.GetString("Selecione", resourceCulture);
            }
        }
        
        public static string SelecioneBotaoTRC {
            get {
                return ResourceManager.GetString("SelecioneBotaoTRC", resourceCulture);
            }
        }
        
        public static string SelecioneControleCEC {
            get {
                return ResourceManager.GetString("SelecioneControleCEC", resourceCulture);
            }
        }
        
        public static string SelecioneControleGRV {
            get {
                return ResourceManager.GetString("SelecioneControleGRV", resourceCulture);
            }
        }
        
        public static string SelecioneControleTRC {
            get {
                return ResourceManager.GetString("SelecioneControleTRC", resourceCulture);
            }
        }
        
        public static string SelecioneControleVRP {
            get {
                return ResourceManager.GetString("SelecioneControleVRP", resourceCulture);
            }
        }
        
        public static string SelecioneTransmissaoGRV {
            get {
                return ResourceManager.GetString("SelecioneTransmissaoGRV", resourceCulture);
            }
        }
        
        public static string SelecioneTransmissaoVRP {
            get {
                return ResourceManager.GetString("SelecioneTransmissaoVRP", resourceCulture);
            }
        }
        
        public static string Serial1 {
            get {
                return ResourceManager.GetString("Serial1", resourceCulture);
            }
        }
        
        public static string Serial2 {
            get {
                return ResourceManager.GetString("Serial2", resourceCulture);
            }
        }
        
        public static string Serial3 {
            get {
                return ResourceManager.GetString("Serial3", resourceCulture);
            }
        }
        
        public static string Serial4 {
            get {
                return ResourceManager.GetString("Serial4", resourceCulture);
            }
        }
        
        public static string Tempo {
            get {
                return ResourceManager.GetString("Tempo", resourceCulture);
            }
        }
        
        public static string TipoAntena {
            get {
                return ResourceManager.GetString("TipoAntena", resourceCulture);
            }
        }
        
        public static string TipoCECControle {
            get {
                return ResourceManager.GetString("TipoCECControle", resourceCulture);
            }
        }
        
        public static string TipoGRVControle {
            get {
                return ResourceManager.GetString("TipoGRVControle", resourceCulture);
            }
        }
        
        public static string TipoGRVTransmissao {
            get {
                return ResourceManager.GetString("TipoGRVTransmissao", resourceCulture);
            }
        }
        
        public static string TipoIdentidadeCECControleSelecionada {
            get {
                return ResourceManager.GetString("TipoIdentidadeCECControleSelecionada", resourceCulture);
            }
        }
        
        public static string TipoIdentidadeGRVControleSelecionada {
            get {
                return ResourceManager.GetString("TipoIdentidadeGRVControleSelecionada", resourceCulture);
            }
        }
        
        public static string TipoIdentidadeGRVTransmissaoSelecionada {
            get {
                return ResourceManager.GetString("TipoIdentidadeGRVTransmissaoSelecionada", resourceCulture);
            }
        }
        
        public static string TipoIdentidadeTRCBotaoSelecionada {
            get {
                return ResourceManager.GetString("TipoIdentidadeTRCBotaoSelecionada", resourceCulture);
            }
        }
        
        public static string TipoIdentidadeTRCControleSelecionada {
            get {
                return ResourceManager.GetString("TipoIdentidadeTRCControleSelecionada", resourceCulture);
            }
        }
        
        public static string TipoIdentidadeVRPControleSelecionada {
            get {
                return ResourceManager.GetString("TipoIdentidadeVRPControleSelecionada", resourceCulture);
            }
        }
        
        public static string TipoPlaca {
            get {
                return ResourceManager.GetString("TipoPlaca", resourceCulture);
            }
        }
        
        public static string TipoSerial1 {
            get {
                return ResourceManager.GetString("TipoSerial1", resourceCulture);
            }
        }
        
        public static string TipoSerial2 {
            get {
                return ResourceManager.GetString("TipoSerial2", resourceCulture);
            }
        }
        
        public static string TipoSerial3 {
            get {
                return ResourceManager.GetString("TipoSerial3", resourceCulture);
            }
        }
        
        public static string TipoSerial4 {
            get {
                return ResourceManager.GetString("TipoSerial4", resourceCulture);
            }
        }
        
        public static string TipoTRCBotao {
            get {
                return ResourceManager.GetString("TipoTRCBotao", resourceCulture);
            }
        }
        
        public static string TipoTRCControle {
            get {
                return ResourceManager.GetString("TipoTRCControle", resourceCulture);
            }
        }
        
        public static string TipoVRPControle {
            get {
                return ResourceManager.GetString("TipoVRPControle", resourceCulture);
            }
        }
        
        public static string TipoVRPTransmissao {
            get {
                return ResourceManager.GetString("TipoVRPTransmissao", resourceCulture);
            }
        }
        
        public static string TransmissaoDados {
            get {
                return ResourceManager.GetString("TransmissaoDados", resourceCulture);
            }
        }
        
        public static string TransmissaoGRV {
            get {
                return ResourceManager.GetString("TransmissaoGRV", resourceCulture);
            }
        }
        
        public static string TransmissaoGRVSelecionada {
            get {
                return ResourceManager.GetString("TransmissaoGRVSelecionada", resourceCulture);
            }
        }
        
        public static string TransmissaoVRP {
            get {
                return ResourceManager.GetString("TransmissaoVRP", resourceCulture);
            }
        }
        
        public static string TransmissaoVRPSelecionada {
            get {
                return ResourceManager.GetString("TransmissaoVRPSelecionada", resourceCulture);
            }
        }
        
        public static string Versao {
            get {
                return ResourceManager.GetString("Versao", resourceCulture);
            }
        }
        
        public static string Voltar {
            get {
                return ResourceManager.GetString("Voltar", resourceCulture);
            }
        }
    }
}
