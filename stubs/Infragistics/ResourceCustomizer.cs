// Stand-in for Infragistics.Shared.ResourceCustomizer and Infragistics.Win.UltraWinGrid.Resources.Customizer
// (Infragistics grid library): the grid's texts, kept by id.
using System.Collections.Generic;

namespace Infragistics.Shared
{
    public class ResourceCustomizer
    {
        private readonly Dictionary<string, string> textos = new Dictionary<string, string>();

        public void SetCustomizedString(string id, string texto)
        {
            textos[id] = texto;
        }

        // null when no text was given for the id.
        public string GetCustomizedString(string id)
        {
            string texto;
            return textos.TryGetValue(id, out texto) ? texto : null;
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }
}
