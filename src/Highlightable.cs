/*
 * Tints every child SpriteRenderer, including inactive ones, with Color on On, and restores on Off
 * the colours recorded in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Platypus {
    public class Highlightable : MonoBehaviour {
        public Color Color = Color.cyan;

        private SpriteRenderer[] sprites;
        /// <summary>
        /// Colours are keyed by each renderer's GameObject instance ID and captured once in Awake.
        /// Off restores those colours, not any colour set on the renderers later.
        /// </summary>
        private Dictionary<int, Color> originalColors = new Dictionary<int, Color>();

        void Awake() {
            sprites = GetComponentsInChildren<SpriteRenderer>(true);
            foreach (var spriteRenderer in sprites) {
                originalColors.Add(spriteRenderer.gameObject.GetInstanceID(), spriteRenderer.color);
            }
        }

        public void On() {
            foreach (var spriteRenderer in sprites) {
                spriteRenderer.color = Color;
            }
        }

        public void Off() {
            foreach (var spriteRenderer in sprites) {
                spriteRenderer.color = originalColors[spriteRenderer.gameObject.GetInstanceID()];
            }
        }
    }
}
