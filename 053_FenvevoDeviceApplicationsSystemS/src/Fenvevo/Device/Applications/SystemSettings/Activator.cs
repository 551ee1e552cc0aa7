/*
 * Registers this assembly's string and image resources with ICSharpCode.Core's ResourceService as
 * neutral resources when Initialize is called, and holds an owner object for the IActivator
 * contract. Start and Stop accept the argument map but do no work, so Initialize is where all
 * setup of this activator happens.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using ICSharpCode.Core;
using Fenvevo.Core.Extension;
using Fenvevo.Device.Applications.SystemSettings.Resources;

namespace Fenvevo.Device.Applications.SystemSettings
{
    internal sealed class Activator : IActivator
    {
        #region IActivator 成员

        /// <summary>
        /// Holds the owner set by the one-argument constructor or the Owner setter; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private object pOwner;
        /// <summary>
        /// 目的是和上面的私有成员配合起来，实现 Owner 属性的读写方法.
        /// </summary>
        public object Owner
        {
            get
            {
                return pOwner;
            }
            set
            {
                pOwner = value;
            }
        }

        /// <summary>
        /// 目的是实现 Owner 属性改变时的触发.
        /// </summary>
        public event EventHandler OwnerChanged;

        #endregion

        #region Constructor & Destructor

        /// <summary>
        /// Activator 类的构造函数.
        /// </summary>
        public Activator()
        {
        }

        /// <summary>
        /// Activator 类的重载构造函数.
        /// </summary>
        /// <param name="pOwner">FENVEVO 工具.</param>
        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        #endregion

        #region Methodss

        /// <summary>
        /// The argument map is ignored here and in Stop.
        /// </summary>
        public void Start(Dictionary<string, string[]> args)
        {
        }

        public void Initialize(Dictionary<string, string[]> args)
        {
            // A ResourceManager built from a type looks up resources named after that type's full
            // name in that type's assembly, so the StringResource and ImageResource resources must
            // be embedded alongside those classes.
            ResourceManager stringRM = new ResourceManager(typeof(StringResource));
            ResourceService.RegisterNeutralStrings(stringRM);

            ResourceManager imageRM = new ResourceManager(typeof(ImageResource));
            ResourceService.RegisterNeutralImages(imageRM);
        }

        public void Stop(Dictionary<string, string[]> args)
        {
        }

        #endregion
    }
}
