/*
 * Describes one rosary read from JSON, with its order, name, weekdays and the prayer ids of its
 * parts. Its type comes from Name, and its localized title comes from that type. Mysteries holds
 * nothing until BuildMysteries is given the loaded prayers.
 */
using PelraTo.Shared.Constants;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelraTo.Shared.Models
{
    public class RosaryModel
    {
        [JsonProperty("orderNumber")]
        public int OrderNumber { get; set; }
        [JsonProperty("name")]
        public string Name { get; set; }
        [JsonProperty("daysOfWeek")]
        public IList<DayOfWeek> DaysOfWeek { get; set; }
        /// <summary>
        /// This is filled from JSON despite being private, because Newtonsoft honours JsonProperty
        /// on non-public members. Each entry is a PrayerModel Id.
        /// </summary>
        [JsonProperty("rosaryParts")]
        private IList<int> RosaryParts { get; set; }
        private IList<MysteryModel> _mysteries = new List<MysteryModel>();
        [JsonIgnore]
        public RosaryTypeEnum RosaryType
        {
            get
            {
                // Parsing is case-sensitive. On failure, including a null Name, it yields
                // default(RosaryTypeEnum), which has the value zero.
                Enum.TryParse(Name, out RosaryTypeEnum rosaryType);
                return rosaryType;
            }
        }
        /// <summary>
        /// The rosary's translated name.
        /// </summary>
        [JsonIgnore]
        public string TitleLocalized
        {
            get
            {
                switch (RosaryType)
                {
                    case RosaryTypeEnum.Joyful:
                        return Translations.PelraTo.MainPage_Joyful_Mysteries;
                    case RosaryTypeEnum.Sorrowful:
                        return Translations.PelraTo.MainPage_Sorrowful_Mysteries;
                    case RosaryTypeEnum.Glorious:
                        return Translations.PelraTo.MainPage_Glorious_Mysteries;
                    default:
                        return Translations.PelraTo.MainPage_Luminous_Mysteries;
                }
            }
        }
        [JsonIgnore]
        public IList<MysteryModel> Mysteries
        {
            get => _mysteries;
            set => _mysteries = value;
        }
        internal void BuildMysteries(IList<PrayerModel> prayers)
        {
            if (RosaryParts != null)
            {
                if (Mysteries == null)
                    Mysteries = new List<MysteryModel>();

                // Position i+1 becomes the mystery number, so part ids [5, 9, 2] give mysteries 1,
                // 2 and 3. An unmatched id leaves a gap in the numbering, and calling this twice
                // appends duplicates.
                for (var i = 0; i < RosaryParts.Count; i++)
                {
                    var rosaryPart = RosaryParts[i];
                    var prayer = prayers?.Where(p => p.Id == rosaryPart)
                                         .FirstOrDefault();
                    if (prayer == null)
                        continue;

                    var mystery = new MysteryModel(i + 1, Name, prayer, this);
                    Mysteries.Add(mystery);
                }
            }
        }
    }
}
