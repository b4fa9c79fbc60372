/*
 * Bit flags for seven shirt inspections that combine with bitwise OR, held in a 64-bit value.
 */
using System;

namespace DAL.Models
{
	[Flags]
	public enum ShirtOctopiQAStatusType : long
	{
		None = 0,
		BaseplateInspection = 1 << 0,
		WiringInspection = 1 << 1,
		ConnectorInspection = 1 << 2,
		HeatShrinkInspection = 1 << 3,
		PowerInspection = 1 << 4,
		SeamsInspection = 1 << 5,
		IDLabelInspection = 1 << 6,
		/// <summary>
		/// The union of all seven bits, value 127, so a status matches this only when every
		/// inspection is set.
		/// </summary>
		TestedAndReady = BaseplateInspection | WiringInspection | ConnectorInspection | HeatShrinkInspection | PowerInspection | SeamsInspection | IDLabelInspection
	}
}
