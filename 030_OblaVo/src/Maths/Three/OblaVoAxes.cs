/*
 * Defines six shared unit vectors for the positive and negative X, Y and Z axes, and a holder that
 * groups sky, forward and side axis vectors with a handedness value.
 */
namespace OblaVo.Maths.Three
{
    public class OblaVoAxes
    {
        public OblaVoAxes()
        {
        }
        public static readonly Vector3D plusX = new Vector3D(1, 0, 0);
        public static readonly Vector3D plusY = new Vector3D(0, 1, 0);
        public static readonly Vector3D plusZ = new Vector3D(0, 0, 1);

        public static readonly Vector3D minusX = new Vector3D(-1, 0, 0);
        public static readonly Vector3D minusY = new Vector3D(0, -1, 0);
        public static readonly Vector3D minusZ = new Vector3D(0, 0, -1);
    }
	public class CoordinateSystem
	{
		public Vector3D axisSky;
		public Vector3D axisFoward;
		public Vector3D axisSide;
        /// <summary>
        /// Defaults to right-handed, but the only constructor overwrites it with its hand argument.
        /// </summary>
        public CoordinateSystemEnum coordSystem = CoordinateSystemEnum.rightHanded;
		
		public CoordinateSystem(CoordinateSystemEnum hand, Vector3D axisSky, Vector3D axisFoward, Vector3D axisSide)
		{
			this.coordSystem = hand;
			this.axisSky = axisSky;
			this.axisFoward = axisFoward;
			this.axisSide = axisSide;
		}
	}
}
