namespace Tetra.Functional.Basic
{
	using System;
	using System.Collections.Generic;
	using System.Text;
	using System.Windows.Forms;
	using BELVEVEX.Utility;
	using Pritatro.Common.Communication.TetraUtility;


	/// <summary>
	/// Configed hardware ID information.
	/// </summary>
	static public class ConfigedHwIdInfo
	{
		/// <summary>
		/// Get the HwID list which the specified model supports, find by MPN.
		/// The delimiter is ",".
		/// </summary>
		/// <param name="modelNumber">Model (MPN).</param>
		/// <returns>HwID list every two HwID delimited by ",".</returns>
		static public string GetSupportedHwIdByModelNumber(string modelNumber)
		{
			// Returns the list of the first record whose model number matches exactly; later
			// duplicates are never reached.
			foreach (ModelHwIDMapRecord record in
				CommConfigManager.Instance.ModelHwIDMapConfigTable.RecordsList)
			{
				if (record.CommonModelNumber.Equals(modelNumber))
				{
					return record.HwIDList;
				}
			}

			// An unknown model yields an empty string rather than null, so callers can split it
			// safely.
			return string.Empty;
		}


		/// <summary>
		/// Get the Base HwID using specified HwID.
		/// </summary>
		/// <param name="hwId">HwID.</param>
		/// <returns>Base hardware ID.</returns>
		static public string GetBaseHwIdbyHwId(string hwId)
		{
			// Only the first ID of a comma list is looked up; for "5,7" the base of 5 is returned.
			string[] hwIDArray = hwId.Split(new char[] { ',' });
			if (hwIDArray.Length > 0)
			{
				foreach (HwIDRecord record in
					CommConfigManager.Instance.HwIDTable.RecordsList)
				{
					// A record matches either as a sub ID or as the base ID itself, so passing a
					// base ID returns that same base.
					if (record.HwID.ToString().Equals(hwIDArray.GetValue(0)))
					{
						return record.BaseHwID.ToString();
					} // End of if
					else if (record.BaseHwID.ToString().Equals(hwIDArray.GetValue(0)))
					{
						return record.BaseHwID.ToString();
					} // End of if
				} // End of foreach
			}

			// No match gives an empty string.
			return string.Empty;
		}

		/// <summary>
		/// according to the specified Base HwID to find all HwID in the range
		/// </summary>
		/// <param name="baseHwId">Specified Base HwID.</param>
		/// <returns>HwID list every two HwID delimited by ",".</returns>
		static public string GetAllSubHwIdRangeByBaseHwID(string baseHwId)
		{
			StringBuilder hwIdRange = new StringBuilder();
			foreach (HwIDRecord record in
				CommConfigManager.Instance.HwIDTable.RecordsList)
			{
				// Comparison is on the text form, so "05" will not match a base ID of 5.
				if (record.BaseHwID.ToString().Equals(baseHwId))
				{
					hwIdRange.Append(record.HwID.ToString() + ",");
				}
			}
			// Strips the trailing comma: "3,4," becomes "3,4". An empty range stays empty.
			if (hwIdRange.Length > 1)
			{
				hwIdRange.Remove(hwIdRange.Length - 1, 1);
			}

			return hwIdRange.ToString();
		}
	}
}
