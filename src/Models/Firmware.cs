/*
 * One firmware row: version text, type, numeric status, creation date and an optional asset.
 */
using System;

namespace DAL.Models
{
	public class Firmware
	{
		public int ID { get; set; }
		public string Version { get; set; }
		public FirmwareType Type { get; set; }
		public int Status { get; set; }
		public DateTime Created { get; set; }
		public Asset Asset { get; set; }
	}
}
