using System;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace ForbrugsConnect
{
    /// <summary>
    /// The supplier kinds by their letter (KendeTegn): I = Ista (IW), W = Wisehome (WEB),
    /// E = E-MOK, T = TES (Techem), P = Proud (Palle), K = KS.
    /// </summary>
    public static class LeverandoerHelper
    {
        private static readonly (string Navn, string KendeTegn)[] Leverandoerer =
        {
            ("ista", "I"), ("wisehome", "W"), ("emok", "E"), ("e-mok", "E"), ("tes", "T"), ("techem", "T"), ("proud", "P"), ("palle", "P"), ("ks", "K")
        };

        /// <summary>
        /// The kind letter of the supplier whose name is a part of the endpoint's host, e.g.
        /// "https://api.ista.dk/..." gives "I"; null when none is.
        /// </summary>
        public static string HentKendeTegn(string endpoint)
        {
            if (string.IsNullOrWhiteSpace(endpoint))
                return null;
            var host = Uri.TryCreate(endpoint.Trim(), UriKind.Absolute, out var uri) ? uri.Host : endpoint;
            var dele = host.ToLowerInvariant().Split('.', '-', '/');
            var fundet = Leverandoerer.FirstOrDefault(l => dele.Contains(l.Navn) || host.ToLowerInvariant().Contains(l.Navn + "."));
            return fundet.KendeTegn;
        }

        /// <summary>
        /// The supplier's name as the user knows it.
        /// </summary>
        public static string HentLeverandoerNavn(string kendeTegn)
        {
            switch (kendeTegn)
            {
                case "I": return "Ista";
                case "W": return "Wisehome";
                case "E": return "E-MOK";
                case "T": return "TES";
                case "P": return "Proud";
                case "K": return "KS";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The name the business process definition keys its supplier settings by (Techem, Casi,
        /// Brunata, Ista, Sinergi); a supplier set up by the customer itself has its own name,
        /// which the definition reads as a self-configured supplier.
        /// </summary>
        public static string HentLeverandoerNavnSamlet(string kendeTegn)
        {
            switch (kendeTegn)
            {
                case "I": return "Ista";
                case "T": return "Techem";
                default: return HentLeverandoerNavn(kendeTegn);
            }
        }
    }
}
