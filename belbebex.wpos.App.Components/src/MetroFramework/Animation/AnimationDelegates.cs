/*
 * Two parameterless delegate types: one returns nothing and the other returns a bool.
 */
namespace MetroFramework.Animation
{
	public delegate void AnimationAction();

	public delegate bool AnimationFinishedEvaluator();
}
