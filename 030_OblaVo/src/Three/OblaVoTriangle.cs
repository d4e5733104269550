/*
 * Holds three vertex references and yields them in the order v1, v2, v3; they are stored by
 * reference, not copied.
 */
using System.Collections.Generic;
using OblaVo.Maths.Three;

namespace OblaVo.Three;

public class OblaVoTriangle {
	public OblaVoTriangle(IVector3 v1, IVector3 v2, IVector3 v3) {
		this.v1 = v1;
		this.v2 = v2;
		this.v3 = v3;
	}

	public IVector3 v1;
	public IVector3 v2;
	public IVector3 v3;

	public IEnumerable<IVector3> vertices {
		get {
			yield return v1;
			yield return v2;
			yield return v3;
		}
	}
}
