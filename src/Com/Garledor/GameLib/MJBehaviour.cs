/*
 * Base MonoBehaviour that provides empty virtual Init, Clear, Reset and OnTest hooks for
 * subclasses to override, plus a read-only IsTest flag.
 */
using UnityEngine;

namespace Com.Garledor.GameLib
{
    public class MJBehaviour : MonoBehaviour, IClear, IInit
    {
        private bool mIsTest;
        protected bool IsTest
        {
            get { return mIsTest; }
        }

        public virtual void Init()
        {

        }
        public virtual void Clear()
        {

        }
        /// <summary>
        /// Unity also calls a method named Reset in the editor when the component is added or
        /// reset.
        /// </summary>
        public virtual void Reset()
        {

        }

        public virtual void OnTest()
        {

        }

        public delegate void MJAction();

        public delegate void MJAction<T>(T obj);
    }
}
