/*
 * Holds the ordered prayers said on one bead; the list starts empty rather than null.
 */
using System.Collections.Generic;

namespace PelraTo.Shared.Models
{
	public class BeadPrayerModel
	{
		public IList<PrayerModel> BeadPrayerParts
		{
			get => this.prayers;
			set => this.prayers = value;
		}

        private IList<PrayerModel> prayers = new List<PrayerModel>();
	}
}
