/*
 * Takes a two-item object array from navigation, holding the point collection and then the chosen
 * point. It stores both, plus that point's meridian, in plain fields set once in Init.
 */
using Acupuncture_Assistant.Models;

using FreshMvvm;

using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace Acupuncture_Assistant.PageModels
{
	public class CarouselForiOSPointInfoPageModel : FreshBasePageModel
	{
		public string meridianName;
		public ObservableCollection<PointModel> points;
		public PointModel selectedPoint;
		public CarouselForiOSPointInfoPageModel ()
		{
		}

		public override void Init (object initData)
		{
			base.Init (initData);
			var initValues = initData as object[];
			points = initValues [0] as ObservableCollection<PointModel>;
			selectedPoint = initValues [1] as PointModel;
			meridianName = selectedPoint.meridian;
		}
	}
}
