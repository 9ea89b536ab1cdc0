/*
 * Keeps one static log string that any code can append to through AddLog, and draws it on every
 * GUI pass as a green text field covering half the screen width and 80% of its height. Pressing M
 * slides the field between on screen and off the left edge.
 */
using UnityEngine;

namespace Assets.Scripts
{
    public class GameLog : MonoBehaviour
    {
        [HideInInspector]
        public int Size = 20;

        private static readonly int LogWidth = Screen.width / 2;
        private static string _str;
        private int _x = -LogWidth;
        private bool _isClick;
        private int _touchIndex;

        // Use this for initialization
        void Start()
        {
        }

        void OnGUI()
        {
            GUI.color = Color.green;
            GUI.skin.textField.fontSize = Size;
            GUI.TextField(new Rect(_x, 0, LogWidth, Screen.height * 0.8f), "Log:\n" + _str);
        }

        // Update is called once per frame
        void Update()
        {
            if (Input.GetKeyDown(KeyCode.M))
            {
                LogHide();
            }
        }

        void LogHide()
        {
            // _x starts at -LogWidth, so the log begins hidden and the first M press moves it to x
            // = 0; each later press flips it back, with _isClick tracking the current state.
            _x = !_isClick ? 0 : -LogWidth;
            _isClick = !_isClick;
        }

        public static void AddLog(string param)
        {
            _str += param + "\n";
        }
    }
}
