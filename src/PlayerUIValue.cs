namespace Platypus
{
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// This class keeps our UI coins in sync with our game coins.
    /// </summary>
    [RequireComponent(typeof(Text))]
    public class PlayerUIValue : MonoBehaviour
    {
        /// <summary>
        /// The key this UI Value will read.
        /// </summary>
        public string GoodieBagKey = "Coin";

        /// <summary>
        /// The reference to the Text UI component.
        /// </summary>
        private Text text;

        /// <summary>
        /// Sets up the text reference in the Start method.
        /// </summary>
        private void Start()
        {
            // The Text is fetched only here, so SetValue must not be called before Start.
            text = GetComponent<Text>();
        }

        /// <summary>
        /// Sets the UI Value to the specified value
        /// </summary>        
        public void SetValue(int value)
        {
            // The plain integer is shown, so 1500 appears as "1500" and a negative value keeps its
            // minus sign.
            text.text = value.ToString();
        }
    }
}
