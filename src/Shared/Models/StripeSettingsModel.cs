/*
 * Data holder deserialized from JSON with the Stripe publishable and secret keys, mapped to
 * camel-case names through JsonProperty.
 */
using Newtonsoft.Json;

namespace PelraTo.Shared.Models
{
	public class StripeSettingsModel
	{
		private string publishableKey;
		private string secretKey;

		[JsonProperty("publishableKey")]
		public string PublishableKey
		{
			get => this.publishableKey;
			set => this.publishableKey = value;
		}

		[JsonProperty("secretKey")]
		public string SecretKey
		{
			get => secretKey;
			set => secretKey = value;
		}
	}
}
