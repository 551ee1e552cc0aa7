/*
 * Implements IActivator for the advanced search extension. Its only work is in Initialize, which
 * registers the extension's neutral string and image resources with ICSharpCode.Core's
 * ResourceService. Start and Stop do nothing. Owner is a plain stored reference, given either to
 * the constructor or to the property setter.
 */
using Fenvevo.Core.Extension;

using System;
using System.Collections.Generic;
using System.Resources;

using ICSharpCode.Core;

using Fenvevo.Device.Applications.AdvancedSearch.Resources;

namespace Fenvevo.Device.Applications.AdvancedSearch
{
    internal sealed class Activator : IActivator
    {
        public Activator()
        {
        }

        public Activator(object pOwner)
        {
            this.pOwner = pOwner;
        }

        /// <summary>
        /// Backing field for Owner. It stays null when the parameterless constructor is used and
        /// nothing is assigned later.
        /// </summary>
        private object pOwner;
        /// <summary>
        /// 获取或设置调用此扩展的对象(如果扩展插入到MenuItem中，Owner表示为MenuItem对象)
        /// </summary>
        public object Owner
        {
            get { return pOwner; }
            set { this.pOwner = value; }
        }

        #region 生命周期

        /// <summary>
        /// 加载扩展
        /// </summary>
        /// <param name="args">扩展附加的字符串参数集合</param>
        public void Start(Dictionary<string, string[]> args)
        {
        }

        /// <summary>
        /// 初始化扩展
        /// </summary>
        /// <param name="args">扩展附加的字符串参数集合</param>
        public void Initialize(Dictionary<string, string[]> args)
        {
            // 注册字符串占位符
            ResourceManager manager = new ResourceManager(typeof(StringResource));
            // ResourceManager(Type) finds its resource set by the type's full name in that type's
            // assembly, so the strings and images come from this extension's embedded resources.
            ResourceService.RegisterNeutralStrings(manager);

            // 注册图像资源
            ResourceManager imageresManager = new ResourceManager(typeof(ImageResource));
            ResourceService.RegisterNeutralImages(imageresManager);
        }

        /// <summary>
        /// 退出或卸载扩展
        /// </summary>
        /// <param name="args">扩展附加的字符串参数集合</param>
        public void Stop(Dictionary<string, string[]> args)
        {
        }

        #endregion



        /// <summary>
        /// 发生此事件时表示 Owner 属性发生更改
        /// </summary>
        public event EventHandler OwnerChanged;
    }
}
