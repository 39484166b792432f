//대화할 때(0), 마우스를 보낼 때(1), 마우스를 갖다 댈 때(2), 마우스를 놓을 때(3), 말하는 사람(4).
public enum SpeakerAction
{
	Talk,
	Mouse_Send,
	Mouse_Over,
	Mouse_Release,
	Speaker
}
