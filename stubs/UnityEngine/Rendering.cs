// Stand-in for the Unity engine's rendering and animation: materials keep the values set on them,
// line renderers their points, animators their parameters and the last state played.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader
    {
    }

    public class Material
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetColor(string name, Color value) { values[name] = value; }
        public float GetFloat(string name) { return values.ContainsKey(name) ? (float)values[name] : 0; }
        public Color GetColor(string name) { return values.ContainsKey(name) ? (Color)values[name] : new Color(); }
    }

    public static class RenderSettings
    {
        public static Material skybox = new Material();
    }

    public class Renderer : Behaviour
    {
        public Material sharedMaterial;
    }

    public class LineRenderer : Renderer
    {
        private readonly Vector3[] positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
        public Vector3 GetPosition(int index) { return positions[index]; }
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash;
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public int currentStateHash;
        public int playedLayer;
        public float playedTime;

        public void SetInteger(string name, int value) { integers[name] = value; }
        public int GetInteger(string name) { return integers.ContainsKey(name) ? integers[name] : 0; }

        /// <summary>
        /// The layer index is ignored here, and every layer reports the last state played, unlike
        /// Unity, which keeps a state for each layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { fullPathHash = currentStateHash };
        }

        /// <summary>
        /// The state changes at once in this stub, unlike Unity, which applies Play on the
        /// animator's next update.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            currentStateHash = stateNameHash;
            playedLayer = layer;
            playedTime = normalizedTime;
        }
    }

    public class StateMachineBehaviour
    {
        public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public readonly string tooltip;

        public TooltipAttribute(string tooltip)
        {
            this.tooltip = tooltip;
        }
    }
}
