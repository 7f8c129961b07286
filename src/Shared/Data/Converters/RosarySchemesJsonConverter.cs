/*
 * Reads a RosarySchemeModel from JSON, then links its intro, ending and mystery parts to prayers
 * from the list given at construction. ReadJson fills a fresh model through the serializer and
 * calls ResolvePrayers on each non-null part with its part type. CanWrite is false, so
 * serialization does not use WriteJson.
 */
using System;
using System.Collections.Generic;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelraTo.Shared.Data.Converters
{
    public class RosarySchemesJsonConverter : JsonConverter
    {
        /// <summary>
        /// Shared by every ReadJson call on this instance and kept as the passed reference.
        /// </summary>
        private IList<PrayerModel> _prayersList;

        public RosarySchemesJsonConverter(IList<PrayerModel> prayersList)
        {
            _prayersList = prayersList;
        }

        public override bool CanRead => true;
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(RosarySchemeModel);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            RosarySchemeModel rosaryScheme;
            var jObject = JObject.Load(reader);

            rosaryScheme = new RosarySchemeModel();

            // Populate fills the existing instance instead of creating the root through
            // converters, so this converter is not entered again for it.
            serializer.Populate(jObject.CreateReader(), rosaryScheme);

            var openingPrayerModel = rosaryScheme.Intro;

            if (openingPrayerModel != null)
            {
                openingPrayerModel.ResolvePrayers(_prayersList, RosarySchemePartTypeEnum.Intro);
            }

            var closingPrayerModel = rosaryScheme.Ending;

            if (closingPrayerModel != null)
            {
                // The ending part is resolved as Outro; a section missing from the JSON stays null
                // and is skipped.
                closingPrayerModel.ResolvePrayers(_prayersList, RosarySchemePartTypeEnum.Outro);
            }

            var mysteryMeditationPrayerModel = rosaryScheme.Mystery;

            if (mysteryMeditationPrayerModel != null)
            {
                mysteryMeditationPrayerModel.ResolvePrayers(_prayersList,
                    RosarySchemePartTypeEnum.Mysteries);
            }

            return rosaryScheme;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
