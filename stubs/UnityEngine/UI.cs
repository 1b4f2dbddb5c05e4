/*
 * Stand-in for the Unity engine's UI components and events, with only the members that the game's
 * scripts and the example use. Nothing is drawn: ConsolePlayer's show lists what they hold.
 */
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        /// <summary>
        /// Removes every listener equal to call.
        /// </summary>
        public void RemoveListener(UnityAction call)
        {
            listeners.RemoveAll(listener => listener.Equals(call));
        }

        /// <summary>
        /// Calls the listeners as they were when it began: one removed during the call still runs
        /// this time, one added does not.
        /// </summary>
        public void Invoke()
        {
            foreach (UnityAction listener in listeners.ToArray())
            {
                listener();
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
        public float fillAmount = 1;
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public bool interactable = true;

        internal override Component copy(GameObject owner)
        {
            Button copy = (Button)base.copy(owner);
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }
    }

    public class InputField : Behaviour
    {
        private string value = "";

        /// <summary>
        /// The Text that shows what is typed.
        /// </summary>
        public Text textComponent;
        public UnityEvent onEndEdit = new UnityEvent();

        public string text
        {
            get { return value; }
            set
            {
                this.value = value;
                textComponent.text = value;
            }
        }
    }

    public class ScrollRect : Behaviour
    {
        public enum MovementType
        {
            Elastic,
            Clamped
        }

        public MovementType movementType;

        public void StopMovement()
        {
        }
    }
}
