using System.Linq;
using System.Reflection;
using AutocompleteMenuNS;

namespace FenmeDex
{
    public class ChangeAutoComplete
    {
        /// <summary>
        /// Offers the built-in commands: each cmd_ class of FenmeDex.Commands, named without its prefix.
        /// </summary>
        public void SetChange(AutocompleteMenu AutoCompleteMenu)
        {
            AutoCompleteMenu.Items = Assembly.GetExecutingAssembly().GetTypes()
                .Where(t => t.Namespace == "FenmeDex.Commands" && t.Name.StartsWith("cmd_"))
                .Select(t => t.Name.Substring(4))
                .ToArray();
        }
    }
}
