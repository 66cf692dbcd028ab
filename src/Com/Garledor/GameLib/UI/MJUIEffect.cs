/*
 * Base effect sprite whose OnEffect and OnDie hooks do nothing until a subclass overrides them.
 */
using UnityEngine;
using Identifier;

namespace Com.Garledor.GameLib.UI
{
    /**
     * 特效类
     * */
    public class MJUIEffect : MJUISprite
    {
        public virtual void OnEffect()
        {

        }

        public virtual void OnDie()
        {

        }

    }
}
