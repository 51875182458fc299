/*
 * Event data holding a station number, a sub-station number and text, fixed at construction.
 */
using System;

namespace Transmission.Runtime.Data
{
	public class ChatterArgs : EventArgs
	{
		public	readonly int	Station;
		public	readonly int	SubStation;
		public	readonly string	Text;
		
		public ChatterArgs(int station, int sub_station, string text)
		{
			Station		=	station;
			SubStation	=	sub_station;
			Text		=	text;
		}
	}
}
