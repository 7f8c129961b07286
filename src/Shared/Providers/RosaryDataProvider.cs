/*
 * Loads prayers, rosaries and the rosary scheme from embedded JSON resources when the provider is
 * constructed, then answers queries over them. The rosaries and the scheme are deserialized with
 * converters that are given the already-loaded prayer list. For that reason the prayers must be
 * read first. The query methods return an empty list when their source list was never loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PelraTo.Shared.Constants;
using PelraTo.Shared.Data.Converters;
using PelraTo.Shared.Models;
using Newtonsoft.Json;

namespace PelraTo.Shared.Providers
{
    public class RosaryDataProvider : IRosaryData
    {
        public const int FirstMysteryOrderNumber = 1;
        public const int SecondMysteryOrderNumber = 2;
        public const int ThirdMysteryOrderNumber = 3;
        public const int FourthMysteryOrderNumber = 4;

        public RosarySchemeModel RosaryScheme { get; private set; }
        public IList<RosaryModel> Rosaries { get; private set; }
        public IList<PrayerModel> Prayers { get; private set; }

        public RosaryDataProvider()
        {
            LoadRosary();
        }

        private void LoadRosary()
        {
            // An exception stops loading at the failing step, and it is swallowed. Properties
            // assigned before that step keep their values, and later ones stay null. For example,
            // bad rosaries JSON leaves Prayers set but Rosaries and RosaryScheme null.
            try
            {
                string prayersJson = null, rosariesJson = null, rosarySchemeJson = null;
                var assembly = typeof(RosaryDataProvider).GetTypeInfo().Assembly;

                prayersJson = LoadResource(FilesConsts.PrayersJson, assembly);
                rosariesJson = LoadResource(FilesConsts.RosariesJson, assembly);
                rosarySchemeJson = LoadResource(FilesConsts.RosarySchemeJson, assembly);

                // This is deserialized before the other two because both converters below are
                // constructed with this list.
                Prayers = JsonConvert.DeserializeObject<IList<PrayerModel>>(prayersJson);

                Rosaries = JsonConvert.DeserializeObject<IList<RosaryModel>>(rosariesJson, new RosariesJsonConverter(Prayers));

                RosaryScheme = JsonConvert.DeserializeObject<RosarySchemeModel>(rosarySchemeJson, new RosarySchemesJsonConverter(Prayers));
            }catch(Exception)
            {
            }
        }

        private string LoadResource(string resourcePath, Assembly assembly = null)
        {
            var thisAssembly = assembly ?? typeof(RosaryDataProvider).GetTypeInfo().Assembly;

            using (var stream = thisAssembly.GetManifestResourceStream(resourcePath))
            using (var reader = new System.IO.StreamReader(stream))
                return reader.ReadToEnd();
        }

        /// <summary>
        /// Returns a new list of prayers flagged IsIndividual, or an empty list if loading failed.
        /// </summary>
        public IList<PrayerModel> GetSinglePrayers()
        {
            if (Prayers == null)
                return new List<PrayerModel>();

            return Prayers.Where(x => x.IsIndividual).ToList();
        }

        public IList<RosaryModel> GetRosariesOrderedByDay(DayOfWeek day)
        {
            if (Rosaries == null)
                return new List<RosaryModel>();

            // Sorting descending on a bool puts true first, and LINQ ordering is stable, so the
            // rosaries for the given day come first and keep their original order. For example,
            // [A(Mon), B(Tue), C(Tue, Fri)] for Tuesday gives [B, C, A].
            return Rosaries.OrderByDescending(y => y.DaysOfWeek.Contains(day)).ToList();
        }
    }
}
