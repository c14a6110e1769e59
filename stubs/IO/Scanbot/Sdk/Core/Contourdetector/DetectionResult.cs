// Stand-in for the native scanner SDK: a document detection's status and polygon, in pixels.
using System.Collections.Generic;
using Android.Graphics;

namespace IO.Scanbot.Sdk.Core.Contourdetector
{
	public class DetectionResult
	{
		public DetectionStatus Status { get; }
		public IList<PointF> PolygonF { get; }

		public DetectionResult(DetectionStatus status, IList<PointF> polygonF)
		{
			Status = status;
			PolygonF = polygonF;
		}

		public override string ToString() => Status + " " + string.Join(" ", System.Linq.Enumerable.Select(PolygonF, p => "(" + p.X + "," + p.Y + ")"));
	}
}
