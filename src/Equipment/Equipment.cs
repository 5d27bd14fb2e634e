/*
 * Base for equipment assets: a ScriptableObject holding one serialized appearance of type T, which
 * Data can read but not replace.
 */
using Velsatra.Appearance;
using UnityEngine;

namespace Velsatra.Equipment
{
    public abstract class Equipment<T> : ScriptableObject where T : AppearanceData
    {
        [SerializeField]
        private T data;

        public T Data
        {
            get { return data; }
        }
    }
}
