using System.Collections.Generic;
using DocumentSDK.MAUI.Constants;

namespace DocumentSDK.MAUI.Models
{
	public class DocumentDetectionResultCommon
	{
		public DocumentDetectionStatus Status { get; set; }
		public List<PointF> Polygon { get; } = new List<PointF>();
		/// <summary>
		/// The cropped document, a platform image; null when nothing was detected.
		/// </summary>
		public object Image { get; set; }
	}
}
