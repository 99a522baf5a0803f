// Replacement for the HighlightingSystem plug-in: Highlighter (called members only).
using UnityEngine;

namespace HighlightingSystem
{
    /// <summary>
    /// Outline highlight of an object: constant or flashing between two colours. The current
    /// colour is kept in currentColor; nothing is drawn.
    /// </summary>
    public class Highlighter : MonoBehaviour
    {
        public Color currentColor = Color.clear;
        public bool highlighted;

        private bool mConstant;
        private Color mConstantColor;
        private bool mFlashing;
        private Color mFlashColor1;
        private Color mFlashColor2;
        private float mFlashFreq = 2f;

        public void ConstantOn(Color color)
        {
            mConstant = true;
            mConstantColor = color;
            Refresh();
        }

        public void ConstantOff()
        {
            mConstant = false;
            Refresh();
        }

        public void FlashingOn(Color color1, Color color2, float freq)
        {
            mFlashing = true;
            mFlashColor1 = color1;
            mFlashColor2 = color2;
            mFlashFreq = freq;
            Refresh();
        }

        public void FlashingOff()
        {
            mFlashing = false;
            Refresh();
        }

        /// <summary>Removes the highlighter from its object.</summary>
        public void Die()
        {
            mConstant = false;
            mFlashing = false;
            Refresh();
            Destroy(this);
        }

        void Update()
        {
            Refresh();
        }

        private void Refresh()
        {
            // Flashing wins over constant while both are on.
            if (mFlashing)
            {
                float t = 0.5f * (1f + Mathf.Sin(Time.time * mFlashFreq * 2f * Mathf.PI));
                currentColor = Color.Lerp(mFlashColor1, mFlashColor2, t);
            }
            else if (mConstant)
            {
                currentColor = mConstantColor;
            }
            else
            {
                currentColor = Color.clear;
            }
            highlighted = mFlashing || mConstant;
        }
    }
}
