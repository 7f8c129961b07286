/*
 * Immutable description of one mystery of a rosary, holding its prayer and its owning rosary. The
 * constructor turns the order number into an English ordinal for the display name and into a Roman
 * numeral. The two static helpers map the order-number constants from RosaryDataProvider.
 */
using PelraTo.Shared.Providers;

namespace PelraTo.Shared.Models
{
	public class MysteryModel
	{
		private const string TemplateMysteryName = "The {0} {1} Mystery";

		private readonly string _fullName;

		private readonly string _romanNumber;

		private readonly int _orderNumber;

		private readonly PrayerModel _prayer;

		private readonly RosaryModel _parentModel;

		public string FullName => _fullName;

		public string RomanNumber => _romanNumber;

		public int OrderNumber => _orderNumber;

		public PrayerModel Prayer => _prayer;

		public RosaryModel Rosary => _parentModel;

		public MysteryModel(
			int orderNumber,
			string name,
			PrayerModel prayer,
			RosaryModel parent)
		{
			// For example, the value of SecondMysteryOrderNumber with the name "Sorrowful" gives
			// "The Second Sorrowful Mystery".
			_fullName = string.Format(TemplateMysteryName, GetNumeral(orderNumber), name);

            _orderNumber = orderNumber;
			_romanNumber = GetRoman(orderNumber);
			_parentModel = parent;
            _prayer = prayer;
		}

		public static string GetNumeral(int orderNumber)
		{
			switch (orderNumber)
			{
				case RosaryDataProvider.FirstMysteryOrderNumber:
					return "First";
				case RosaryDataProvider.SecondMysteryOrderNumber:
					return "Second";
				case RosaryDataProvider.ThirdMysteryOrderNumber:
					return "Third";
				case RosaryDataProvider.FourthMysteryOrderNumber:
					return "Fourth";
				// Any number other than the first four constants, including out-of-range values,
				// yields "Fifth"; invalid input raises no error.
				default:
					return "Fifth";
			}
		}

		public static string GetRoman(int orderNumber)
		{
			switch (orderNumber)
			{
				case RosaryDataProvider.FirstMysteryOrderNumber:
					return "I";
				case RosaryDataProvider.SecondMysteryOrderNumber:
					return "II";
				case RosaryDataProvider.ThirdMysteryOrderNumber:
					return "III";
				case RosaryDataProvider.FourthMysteryOrderNumber:
					return "IV";
				// Uses the same fallback as GetNumeral, so any other number becomes "V".
				default:
					return "V";
			}
		}
	}
}
