/*
 * Turns prayer IDs read from JSON into prayer objects. Each inner ID list under "beadsPrayers"
 * becomes one BeadPrayerModel whose parts are the matching prayers, in ID order. ResolvePrayers
 * must run after deserialization, and it also records which scheme part this is.
 */
using System.Collections.Generic;
using System.Linq;
using PelraTo.Shared.Constants;
using Newtonsoft.Json;

namespace PelraTo.Shared.Models
{
	public class RosarySchemePartModel
	{
		private IList<IList<int>> beadPrayerIDs;
		private RosarySchemePartTypeEnum type;

		/// <summary>
		/// This property is private but serialized through JsonProperty, so it is filled only from
		/// JSON and read only by ResolvePrayers.
		/// </summary>
		[JsonProperty("beadsPrayers")]
		private IList<IList<int>> BeadPrayerIDs
		{
			get => beadPrayerIDs;
			set => beadPrayerIDs = value;
		}

        [JsonIgnore]
		public RosarySchemePartTypeEnum RosarySchemePartType
		{
			get => type;
			set => type = value;
		}

        [JsonIgnore]
		public IList<BeadPrayerModel> BeadPrayers
		{
			get => beadPrayers;
			set => beadPrayers = value;
		}

		internal void ResolvePrayers(IList<PrayerModel> prayers, RosarySchemePartTypeEnum type)
		{
			// The type is set before the null check, so it is recorded even when there are no IDs.
			this.RosarySchemePartType = type;

			if (BeadPrayerIDs == null)
			{
				return;
			}

			if (BeadPrayers == null)
			{
				BeadPrayers = new List<BeadPrayerModel>();
			}

			// Each call appends beads to the existing list, so calling ResolvePrayers twice
			// duplicates them.
			foreach (var beadPrayerIDs in BeadPrayerIDs)
			{
				var beadPrayerModel = new BeadPrayerModel();

				if (beadPrayerModel.BeadPrayerParts == null)
				{
					beadPrayerModel.BeadPrayerParts = new List<PrayerModel>();
				}

				foreach (var prayerID in beadPrayerIDs)
				{
					// An ID with no matching prayer, or a null prayer list, is skipped silently,
					// so a bead can end up with fewer parts or none. If the same ID appears twice
					// in the prayer list, the first match is used.
					var prayer = prayers?.Where(p => p.Id == prayerID).FirstOrDefault();

					if (prayer != null)
					{
						beadPrayerModel.BeadPrayerParts.Add(prayer);
					}
				}

				BeadPrayers.Add(beadPrayerModel);
			}
		}

        private IList<BeadPrayerModel> beadPrayers = new List<BeadPrayerModel>(); 
	}
}
