/*
 * A System.Timers.Timer that carries extra designer-visible properties; it only stores them, and
 * its timing behavior is inherited unchanged.
 */
using Timer = System.Timers.Timer;
using timers = System.Timers;
using System.ComponentModel;

namespace AppControl
{
    public class MyTimer : Timer
    {
        public MyTimer()
        {
        }

        [Category("附加属性"), Description("通道名称")]
        public string Channel { get; set; }

        [Category("附加属性"), Description("Eq控点序号")]
        public int EqIndex { get; set; }

        /// <summary>
        /// Stored as any string; nothing here checks it against H or L.
        /// </summary>
        [Category("附加属性"), Description("高低通类型，H高通，L低通")]
        public string HlpfType { get; set; }

        [Category("附加属性"), Description("与对象关联的用户定义数据")]
        public object Tag { get; set; }
    }
}
