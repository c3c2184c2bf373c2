/*
 * Binding source that resolves translation tokens through its indexer, using the translation taken
 * from the current application when the instance is created. Invalidate raises PropertyChanged
 * with a null name, which tells bindings that all properties, the indexer included, should be read
 * again.
 */
using System.ComponentModel;

namespace BelneTo.DEM.Core.XamlExtensions
{
    public class Translator : INotifyPropertyChanged
    {
        protected readonly ITranslation translation = DEMApplication.Current.Translation;

        public string this[string text] => TranslationParsingLogic.TranslateResourceTokens(text, translation);
            
        public static Translator Instance { get; } = new Translator();

        public event PropertyChangedEventHandler PropertyChanged;

        public void Invalidate()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        }
    }
}
