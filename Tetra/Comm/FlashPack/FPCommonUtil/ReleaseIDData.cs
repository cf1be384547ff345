namespace Tetra.Comm.FlashPack.FPCommonUtil
{
	using System;
	using Tetra.Comm.Interfaces;
	using System.Text;
	//this object should be the same _exactly_ as lines 57-88 of flash/apps/scav/romsplit.c
	//exception: we define a couple extra string lengths in order to paint it better to a string
	//(romsplit is ASCII, mfp is Unicode)
	public class ReleaseIDData
	{
		public const uint TETRA_REALEASE_VERSION_SIZE=22 ;
		public const string PRITATRO_COPYRIGHT="Copyright (C) 1996,97,98,99,2002 Pritatro Inc. All rights reserved.";
		public const uint RESET_REASON_SIGNATURE=0x18000007;
		/// <summary>
		/// The date-field width comes from this string's length, 28 characters, giving a 29-byte
		/// slot, so changing the text shifts every later field.
		/// </summary>
		public const string TETRA_BUILD_DATE="Sun Jul 13 18:00:44 EST 2003";//kinda put to identify that this is not a normal flashpack, the string constant in the build scripts will surely not be this
		public string copyrightString; //PRITATRO_COPYRIGHT_MILAN2, below
		public string releaseVersionData;
		public const string PRITATRO_COPYRIGHT_MILAN2="Copyright (C) 1996-2007 Pritatro Inc. All rights reserved.";
		public const uint MILAN2_TETRA_REALEASE_VERSION_SIZE = 19;
		public const string PRITATRO_INC = "Pritatro Inc";
		public const string PRITATRO_SOLUTION_INC = "Pritatro Solutions";
		public string buildDateTag;
		public string resetReasonSignature;
		/// <summary>
		/// Reads the newer identification block from offset 0 of raw. raw must hold at least 112
		/// bytes, or Array.Copy throws. No package info record follows this layout, so
		/// flashPackInfo is left as it is.
		/// </summary>
		public void GetInfowithoutFPfromRaw(byte[] raw)
		{
			int strIndex = -1;
			byte[] strBytes = new Byte[ReleaseIDData.PRITATRO_COPYRIGHT_MILAN2.Length + 1];
			uint readStart = 0; 
			
			Array.Copy(raw,
				readStart,
				strBytes,
				0,
				ReleaseIDData.PRITATRO_COPYRIGHT_MILAN2.Length + 1);
			//PRITATRO_COPYRIGHT_MILAN2+1 bytes of copyright, 1 byte of padding
			//(16 byte alignment)
			readStart += (uint)(ReleaseIDData.PRITATRO_COPYRIGHT_MILAN2.Length + 2);
			// ASCII decoding turns any byte above 0x7F into '?', so non-ASCII bytes in these
			// fields are lost.
			System.Text.Encoding coding = System.Text.Encoding.ASCII;
			copyrightString = coding.GetString(strBytes);
			//trim non-string bytes from end
			strIndex = copyrightString.IndexOf('\0');//0
			// The trim requires a terminator at index 1 or later; a terminator at index 0 leaves
			// the whole fixed-width string, padding included, untouched.
			if( strIndex >= 1 ){
				copyrightString = copyrightString.Substring(0,strIndex);
			}
			// Get the release version string
			strBytes = new Byte[ReleaseIDData.MILAN2_TETRA_REALEASE_VERSION_SIZE];
			Array.Copy(raw,
				readStart,
				strBytes,
				0,
				ReleaseIDData.MILAN2_TETRA_REALEASE_VERSION_SIZE);
			readStart += ReleaseIDData.MILAN2_TETRA_REALEASE_VERSION_SIZE;

			releaseVersionData = coding.GetString(strBytes); // ASCII not utf-8 (extended ASCII), BinaryOperator::parse()
			//trim non-string bytes from end
			strIndex = releaseVersionData.IndexOf('\0');//0
			if( strIndex >= 1 ){
				releaseVersionData = releaseVersionData.Substring(0,strIndex);
			}
			// Get the build date tag
			strBytes = new Byte[ReleaseIDData.TETRA_BUILD_DATE.Length + 1];
			Array.Copy(raw,
				readStart,
				strBytes,
				0,
				ReleaseIDData.TETRA_BUILD_DATE.Length + 1);
			//TETRA_BUILD_DATE+1 bytes of copyright, 1 byte of padding
			//(16 byte alignment)
			readStart += (uint)(ReleaseIDData.TETRA_BUILD_DATE.Length + 2);
			buildDateTag = coding.GetString(strBytes);
			//trim non-string bytes from end
			strIndex = buildDateTag.IndexOf('\0');//0
			if( strIndex >= 1 ){
				buildDateTag = buildDateTag.Substring(0,strIndex);
			}

			// Get reset reason
			strBytes = new Byte[4];
			Array.Copy(raw,
				readStart,
				strBytes,
				0,
				4);
			// The signature field advances the offset by 7, though only 4 bytes are decoded, so
			// the next record starts 7 bytes after the signature's start.
			readStart += 7;
			resetReasonSignature = coding.GetString(strBytes);

			//trim non-string bytes from end
			strIndex = resetReasonSignature.IndexOf('\0');//0
			if( strIndex >= 1 ){
				resetReasonSignature = resetReasonSignature.Substring(0,strIndex);
			}
		}
		/// <summary>
		/// Reads the older identification block, then the package info record that follows it. The
		/// fields are fixed-width and read in this order, so each offset depends on the one before.
		/// </summary>
		public void GetInfowithFPfromRaw(byte[] raw)
		{
			//null terminated strings?
			int strIndex = -1;
			byte[] strBytes = new Byte[ReleaseIDData.PRITATRO_COPYRIGHT.Length + 1];
			//+1 for terminator
			uint readStart = 0; 
			
			Array.Copy(raw,
				readStart,
				strBytes,
				0,
				ReleaseIDData.PRITATRO_COPYRIGHT.Length + 1);
			//PRITATRO_COPYRIGHT+1 bytes of copyright, 1 byte of padding
			//(16 byte alignment)
			readStart += (uint)(ReleaseIDData.PRITATRO_COPYRIGHT.Length + 2);
			System.Text.Encoding coding = System.Text.Encoding.ASCII;
			copyrightString = coding.GetString(strBytes);
			//trim non-string bytes from end
			strIndex = copyrightString.IndexOf('\0');//0
			if( strIndex >= 1 ){
				copyrightString = copyrightString.Substring(0,strIndex);
			}
			// Get the release version string
			strBytes = new Byte[ReleaseIDData.TETRA_REALEASE_VERSION_SIZE];
			Array.Copy(raw,
				readStart,
				strBytes,
				0,
				ReleaseIDData.TETRA_REALEASE_VERSION_SIZE);
			readStart += ReleaseIDData.TETRA_REALEASE_VERSION_SIZE;

			releaseVersionData = coding.GetString(strBytes); // ASCII not utf-8 (extended ASCII), BinaryOperator::parse()
			//trim non-string bytes from end
			strIndex = releaseVersionData.IndexOf('\0');//0
			if( strIndex >= 1 ){
				releaseVersionData = releaseVersionData.Substring(0,strIndex);
			}
			// Get the build date tag
			strBytes = new Byte[ReleaseIDData.TETRA_BUILD_DATE.Length + 1];
			Array.Copy(raw,
				readStart,
				strBytes,
				0,
				ReleaseIDData.TETRA_BUILD_DATE.Length + 1);
			//TETRA_BUILD_DATE+1 bytes of copyright, 1 byte of padding
			//(16 byte alignment)
			readStart += (uint)(ReleaseIDData.TETRA_BUILD_DATE.Length + 2);
			buildDateTag = coding.GetString(strBytes);
			//trim non-string bytes from end
			strIndex = buildDateTag.IndexOf('\0');//0
			if( strIndex >= 1 ){
				buildDateTag = buildDateTag.Substring(0,strIndex);
			}

			// Get reset reason
			strBytes = new Byte[4];
			Array.Copy(raw,
				readStart,
				strBytes,
				0,
				4);
			readStart += 7;
			resetReasonSignature = coding.GetString(strBytes);

			//trim non-string bytes from end
			strIndex = resetReasonSignature.IndexOf('\0');//0
			if( strIndex >= 1 ){
				resetReasonSignature = resetReasonSignature.Substring(0,strIndex);
			}

			//now get the flashpack_info_t
			flashPackInfo.GetDatafromRaw(raw,readStart);
		}
		public fp_info_t flashPackInfo = new fp_info_t();
		public const ushort UNKNOWN_PlATFORM = 0;
		public const ushort UNKNOWN_VERSION = 0;
		public const uint DEFAULT_FP_MODEL = 65065; //FP_Config.cfg for NOGPS symbols
		public const uint DEFAULT_FP_HWID = 1316;
		public const uint BOROMIR_FP_MODEL = 5603;
		
	}

}
