/*
 * Sets up the dependency container for the application's presentation classes by passing the base
 * ImmutableContainerBuilder a lazily built sequence of builders, which holds one nested builder
 * with eleven registrations.
 */
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.ConfiguracaoAplicativo;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarTalhao;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.DependencyInversion
{
    public class ApresentacaoAplicativosContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// GetBuilders is an iterator, so none of its code runs until the base class enumerates the
        /// sequence it is given.
        /// </summary>
        public ApresentacaoAplicativosContainerBuilder()
            : base(GetBuilders())
        {
        }

        private static IEnumerable<ContainerBuilder> GetBuilders()
        {
            // Only one nested builder is yielded, so every registration below goes into it, and
            // each new enumeration creates a fresh builder.
            yield return new ImmutableContainerBuilder(GetRegistrations());
        }

        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // Each entry is created by CreateTransient and then passed through WithAbstractions,
            // so registering another presentation class only takes one more yield line like these.
            yield return CreateTransient<ApresentacaoInitialLoginAplicativo>().WithAbstractions();
            yield return CreateTransient<ApresentacaoConfiguracaoGps>().WithAbstractions();
            yield return CreateTransient<ApresentacaoConfiguracaoPlacaEletronica>().WithAbstractions();
            yield return CreateTransient<ApresentacaoConfiguracaoDeslocamentoImplementoY>().WithAbstractions();
            yield return CreateTransient<ApresentacaoConfiguracaoSecaoManual>().WithAbstractions();
            yield return CreateTransient<ApresentacaoConfiguracaoSecaoAutomatica>().WithAbstractions();
            yield return CreateTransient<ApresentacaoGerenciamentoTalhao>().WithAbstractions();
            yield return CreateTransient<ApresentacaoCadastroTalhao>().WithAbstractions();
            yield return CreateTransient<ApresentacaoGerenciamentoFazenda>().WithAbstractions();
            yield return CreateTransient<ApresentacaoCadastroFazenda>().WithAbstractions();
            yield return CreateTransient<ApresentacaoTelaSelecaoConfiguracao>().WithAbstractions();
        }
    }
}
