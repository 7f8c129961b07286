/*
 * Groups a rosary scheme's intro, mystery and ending parts as plain settable properties with no
 * logic of its own.
 */
namespace PelraTo.Shared.Models
{
	public class RosarySchemeModel
	{
		private RosarySchemePartModel intro;
		private RosarySchemePartModel mystery;
		private RosarySchemePartModel ending;

		public RosarySchemePartModel Intro
		{
			get => this.intro;
			set => this.intro = value;
		}

		public RosarySchemePartModel Mystery
		{
			get => mystery;
			set => mystery = value;
		}

		public RosarySchemePartModel Ending
		{
			get => ending;
			set => ending = value;
		}
	}
}
