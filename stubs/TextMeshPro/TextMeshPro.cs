// Stand-in for TextMesh Pro's text components (TMPro).
namespace TMPro
{
	public abstract class TMP_Text : UnityEngine.UI.Graphic
	{
		public string text { get; set; }
	}

	public class TextMeshProUGUI : TMP_Text
	{
	}

	public class TextMeshPro : TMP_Text
	{
	}
}
