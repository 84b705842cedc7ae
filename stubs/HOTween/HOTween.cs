// Stand-in for the HOTween tweening library (Holoville.HOTween): Partitura22 and 23 import its
// namespace and use nothing of it; hoMove (stubs/hoMove) moves without it.
namespace Holoville.HOTween
{
	internal static class HOTween { }
}
