-- Entry script of the UI library tests: the page scripts' calls into the MJ widgets.
UiTest = {}

-- Plays a panel in by its move animation and a badge out by its scale animation.
function UiTest.Show(move, scale)
	move:InitIn()
	move:AnimaitonIn()
	scale:InitIn()
	scale:AnimationOut()
end

-- Marks a seat, reads the mark back and clears a score font through MJBehaviour.
function UiTest.Mark(mark, font)
	mark.Value = "seat_" .. 2
	font:Clear()
	return mark.Value
end
