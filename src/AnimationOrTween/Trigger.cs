/*
 * Fourteen trigger kinds, numbered 0 to 13 in declaration order from OnClick to OnSelectFalse.
 */
namespace AnimationOrTween
{
	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,
												OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
												OnActivate,
		OnActivateTrue,
		OnActivateFalse,
												OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
