/*
 * Holds a language's display label and code, raising change notifications whenever either is set
 * to a different value.
 */
using System;
using System.ComponentModel;

namespace Acupuncture_Assistant.Models
{
	public class LanguageModel : INotifyPropertyChanged
    {
	    string languageLabel;
	    public string LanguageLabel
	    {
	        get { return languageLabel; }
	        set
	        {
	            // Ordinal comparison treats a case-only difference as a change; identical values,
	            // including null, return without notifying.
	            if (String.Equals(languageLabel, value, StringComparison.Ordinal))
                    return;
	            languageLabel = value;
	            OnPropertyChanged(nameof(LanguageLabel));
	        }
	    }

	    string languageCode;
	    public string LanguageCode
	    {
	        get { return languageCode; }
	        set
	        {
	            if (String.Equals(languageCode, value, StringComparison.Ordinal))
	                return;
	            languageCode = value;
	            OnPropertyChanged(nameof(LanguageCode));
	        }
	    }

        /// <summary>
        /// No handler can be attached yet, so these setters raise nothing.
        /// </summary>
        public LanguageModel(string label, string code)
        {
            LanguageLabel = label;
            LanguageCode = code;
        }

	    /// <summary>
	    /// Keeps subscribers out of serialized field data.
	    /// </summary>
	    [field: NonSerialized]
	    public event PropertyChangedEventHandler PropertyChanged;
	    public virtual void OnPropertyChanged (string propertyName)
	    {
	        var args = new PropertyChangedEventArgs (propertyName);
	        // Does nothing when no one has subscribed.
	        PropertyChanged?.Invoke(this, args);
	    }
    }
}
