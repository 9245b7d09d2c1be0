/*
 * Kinds of drive, distinguished by storage medium and by how the drive is connected.
 */
using System.IO;

namespace Engine.DataItems
{
	public enum DriveType
	{
		Floppy525,
		Floppy35,
		HDDSystem,
		HDD,
		HDDonUSB,
		HDDonLAN_Online,
		HDDonLAN_Offline,
		USBDrive,
		MemoryCard,
		CD,
		DVD,
		BR,
		Streamer,
		Unknown
	}
}
