// Stand-in for TextMeshPro (TMPro): a text component that holds the string it shows, written
// for this project.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text = "";
    }
}
