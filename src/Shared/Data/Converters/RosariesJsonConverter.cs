/*
 * Reads a JSON array into a list of RosaryModel, then has each rosary build its mysteries from the
 * prayer list given to the constructor. The converter only reads; writing throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using PelraTo.Shared.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelraTo.Shared.Data.Converters
{
	public class RosariesJsonConverter : JsonConverter
	{
		private IList<PrayerModel> prayerModels;

		public RosariesJsonConverter(IList<PrayerModel> prayersList) => this.prayerModels = prayersList;

		public override bool CanRead => true;

		public override bool CanWrite => false;

		/// <summary>
		/// Matches only the exact interface type IList&lt;RosaryModel&gt;, so properties declared
		/// as List&lt;RosaryModel&gt; or another list type do not use this converter.
		/// </summary>
		public override bool CanConvert(Type objectType) => objectType == typeof(IList<RosaryModel>);

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			// JToken.ToObject without an argument uses a default JsonSerializer, so settings and
			// converters on the serializer passed in are not applied to the rosary items.
			var rosaryModels = JArray.Load(reader).ToObject<IList<RosaryModel>>();

			foreach (var rosary in rosaryModels)
			{
				rosary.BuildMysteries(this.prayerModels);
			}

			return rosaryModels;
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}
	}
}
