/*
 * Holds switches and colors for a run in three layers, each class adding to the one it derives
 * from. The base class keeps three flags: file output, pro mode and trajectory display. The first
 * subclass adds a trajectory color and a finished-trajectory color, and the last adds angle-limit,
 * collision and preview switches. Each constructor passes its shared arguments up to the base
 * constructor, so the eight-argument constructor fills every field. Fields a constructor does not
 * take keep their defaults: false for flags, Color.Empty for colors.
 */
using System.Drawing;

namespace EltaFen
{
    /// <summary>
    /// 核心设置
    /// </summary>
    public class CoreSetting
    {
        /// <summary>
        /// All three flags stay false for an instance made with the parameterless constructor,
        /// since that constructor assigns nothing.
        /// </summary>
        private bool doFile;//是否输出文件
        private bool isPro;//是否专业模式
        private bool isShowTrajectory;//是否显示轨迹

        /// <summary>
        /// 是否输出文件
        /// </summary>
        public bool DoFile
        {
            get
            {
                return doFile;
            }
            set
            {
                doFile = value;
            }
        }

        /// <summary>
        /// 是否专业模式
        /// </summary>
        public bool IsPro
        {
            get
            {
                return isPro;
            }
            set
            {
                isPro = value;
            }
        }

        /// <summary>
        /// 是否显示轨迹
        /// </summary>
        public bool IsShowTrajectory
        {
            get
            {
                return isShowTrajectory;
            }
            set
            {
                isShowTrajectory = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CoreSetting(bool dofile, bool ispro, bool isshowtrajectory)
        {
            // Assignment goes through the properties rather than the fields, so anything added to
            // a setter also runs during construction.
            this.DoFile = dofile;
            this.IsPro = ispro;
            this.IsShowTrajectory = isshowtrajectory;
        }

        /// <summary>
        /// 无值构造函数
        /// </summary>
        public CoreSetting()
        {
        }
    }

    /// <summary>
    /// 带轨迹颜色的核心设置
    /// </summary>
    public class CoreSettingWithTrajColor : CoreSetting
    {
        /// <summary>
        /// Color is a struct, so both colors start as default(Color), which equals Color.Empty,
        /// until a constructor or setter assigns them.
        /// </summary>
        private Color trajColor;//轨迹颜色
        private Color trajfinishedColor;//已完成轨迹颜色

        /// <summary>
        /// 轨迹颜色
        /// </summary>
        public Color TrajColor
        {
            get
            {
                return trajColor;
            }
            set
            {
                trajColor = value;
            }
        }

        /// <summary>
        /// 已完成轨迹颜色
        /// </summary>
        public Color TrajfinishedColor
        {
            get
            {
                return trajfinishedColor;
            }
            set
            {
                trajfinishedColor = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CoreSettingWithTrajColor(bool dofile, bool ispro, bool isshowtrajectory, Color trajcolor)
            : base(dofile, ispro, isshowtrajectory)
        {
            // TrajfinishedColor is not assigned here and stays Color.Empty until its setter is
            // called.
            this.TrajColor = trajcolor;
        }

        /// <summary>
        /// 完整构造函数
        /// </summary>
        public CoreSettingWithTrajColor(bool dofile, bool ispro, bool isshowtrajectory, Color trajcolor, Color trajfinishedcolor)
            : base(dofile, ispro, isshowtrajectory)
        {
            this.TrajColor = trajcolor;
            this.TrajfinishedColor = trajfinishedcolor;
        }
    }

    /// <summary>
    /// 带报错开关的核心设置
    /// </summary>
    public class CoreSettingWithSwitchError : CoreSettingWithTrajColor
    {
        /// <summary>
        /// These switches exist only on this most derived class, and its single constructor
        /// requires all eight values, passing the first five up the chain.
        /// </summary>
        private bool isAngleLimitOn;//是否启用角度限制
        private bool isCollideOn;//是否启用碰撞检测
        private bool isPreview;//是否预览

        /// <summary>
        /// 是否启用角度限制
        /// </summary>
        public bool IsAngleLimitOn
        {
            get
            {
                return isAngleLimitOn;
            }
            set
            {
                isAngleLimitOn = value;
            }
        }

        /// <summary>
        /// 是否启用碰撞检测
        /// </summary>
        public bool IsCollideOn
        {
            get
            {
                return isCollideOn;
            }
            set
            {
                isCollideOn = value;
            }
        }

        /// <summary>
        /// 是否预览
        /// </summary>
        public bool IsPreview
        {
            get
            {
                return isPreview;
            }
            set
            {
                isPreview = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public CoreSettingWithSwitchError(bool dofile, bool ispro, bool isshowtrajectory, Color trajcolor, Color trajfinishedcolor, bool isanglelimiton, bool iscollideon, bool ispreview)
            : base(dofile, ispro, isshowtrajectory, trajcolor, trajfinishedcolor)
        {
            // These run after the base constructors, so the file, mode, trajectory and both color
            // settings are already in place at this point.
            this.IsAngleLimitOn = isanglelimiton;
            this.IsCollideOn = iscollideon;
            this.IsPreview = ispreview;
        }
    }
}
