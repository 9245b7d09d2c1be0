/*
 * Keeps reusable controls in one stack per exact runtime type, so callers can Push controls they
 * stop using and Pop them back later. Pop returns the most recently pushed control of that type
 * and only builds a new one when its stack is missing or empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using UIControls.Controls;

namespace UIControls.Operation.ProblemHandling {
    public class ControlStore {
        public T Pop<T>() where T: Control, new() {
            Type t = typeof(T);
            Control res = null;
            if (store.ContainsKey(t)) {
                if (store[t].Count > 0) res = store[t].Pop();
            }
            if (res == null) res = new T();
            return (T)res;
        }
        /// <summary>
        /// When nothing is pooled, ButtonFactory builds the control, so any type other than the
        /// three reaction buttons throws InvalidOperationException.
        /// </summary>
        public Control Pop(Type t) {
            Control res = null;
            if (store.ContainsKey(t)) {
                if (store[t].Count > 0) res = store[t].Pop();
            }
            if (res == null) res = ButtonFactory(t);
            return res;
        }
        public void Push(Control c) {
            if (c == null) return;
            // Keys on the exact runtime type, so a pushed subclass is returned only by a Pop for
            // that subclass, never for its base type.
            Type t=c.GetType();
            if (store.ContainsKey(t)) store[t].Push(c);
            else {
                Stack<Control> s = new Stack<Control>();
                s.Push(c);
                store.Add(t, s);
            }
        }
        static Control ButtonFactory(Type buttonType) {
        if(buttonType == null) throw new ArgumentNullException("buttonType", "ButtonType must be a valid type instance.");
        if(buttonType == typeof(ReActionButton))
          return new ReActionButton();
        if(buttonType == typeof(ReActionButtonWithEdit))
          return new ReActionButtonWithEdit();
        if(buttonType == typeof(ReActionButtonWithText))
          return new ReActionButtonWithText();
        throw new InvalidOperationException("Unknown reaction button type.");
      }

        Dictionary<Type, Stack<Control>> store = new Dictionary<Type, Stack<Control>>();
    }
}
