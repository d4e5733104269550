using OblaVo.Maths.Three;

namespace OblaVo.Three;

/// <summary>
/// Shared axis conventions for the model: right-handed, z points to the sky, y to the north, x to
/// the east.
/// </summary>
public class OblaVoStdModel {
	/// <summary>
	///족장 : 오른손 좌표계, y-north, x-east , z-sky (90도 왼쪽회전 : 나침판 바라보는 방햐으로 결정)
	///</summary>
	public static readonly CoordinateSystemEnum coordSystem = Maths.Three.CoordinateSystemEnum.rightHanded;
	public static readonly Vector3D axisSky     = new Vector3D(0, 0, +1);
	public static readonly Vector3D axisHeadUp  = axisSky; //for bim-360
	/// <summary>
	/// South is negative y, following the y-north convention.
	/// </summary>
	public static readonly Vector3D axisSouth   = new Vector3D(0, -1, 0);
}
