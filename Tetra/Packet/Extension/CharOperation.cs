/*
 * Converts one ASCII letter's case by shifting its code by 32; every other character is returned
 * unchanged.
 */
namespace Tetra.Packet.Extension
{
	public static class CharOperation
	{
		public static char CharToUpper(char c)
		{
			if ((c <= 'z') && (c >= 'a'))
			{
				return (char)((int)c - 32);
			}
			return c;
		}

		public static char CharToLower(char c)
		{
			if ((c >= 'A') && (c <= 'Z'))
			{
				return (char)((int)c + 32);
			}
			return c;
		}

	}
}
