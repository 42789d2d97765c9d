/*
 * Names seven fixed views, each stored as a single byte from 0 to 6.
 */
namespace PellaRel.Presentation
{
	public enum StandardView : byte
	{
		View_ISO = 6,
		View_Back = 5,
		View_Front = 4,
		View_Right = 3,
		View_Left = 2,
		View_Bottom = 1,
		View_Top = 0
	}

}
