/*
 * Pairs a min and a max of one type; nothing checks their order.
 */
namespace OblaVo.Maths;

public class OblaVoRange<T> {
	public T min;
	public T max;

	public OblaVoRange(T min, T max) {
		this.min = min;
		this.max = max;
	}
}
