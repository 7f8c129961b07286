/*
 * XAML markup extension that looks up the Text key in the embedded resource set for the culture
 * reported by CrossMultilingual. It returns the translated string, or the key itself when there is
 * no entry.
 */
using System;
using System.Reflection;
using System.Resources;
using Plugin.Multilingual;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelraTo.Shared.Helpers.Translations
{
	[ContentProperty("Text")]
	public class TranslateExtension : IMarkupExtension
	{
		private const string ResourceId = "PelraTo.Shared.Translations.PelraTo";

		/// <summary>
		/// The ResourceManager is created on first lookup and shared by all instances.
		/// </summary>
		private static readonly Lazy<ResourceManager> ResMgr = new Lazy<ResourceManager>(
			() => new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly));

		private string text;

		public string Text
		{
			get => this.text;
			set => this.text = value;
		}

		public object ProvideValue(IServiceProvider serviceProvider)
		{
			// A null key gives an empty string rather than the key.
			if (this.Text == null)
			{
				return "";
			}

			var ci = CrossMultilingual.Current.CurrentCultureInfo;
			var translation = ResMgr.Value.GetString(this.Text, ci);

			if (translation == null)
			{
				translation = this.Text;
			}

			return translation;
		}
	}
}
