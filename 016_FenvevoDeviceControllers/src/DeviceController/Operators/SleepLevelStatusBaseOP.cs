/*
 * Adds to AnySleepLevelStatusOp a companion SleepLevelOp that decides whether a set is allowed.
 * SetAdaptor, SetTarget and init pass their arguments to the companion before the base call, and
 * init sets the companion up with property 5131. SetProperty asks the companion before every set.
 * RelatedProps and RelatedPropIDs pass straight through to the companion.
 */
using System;
using System.Collections.Generic;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    #region SleepLevelStatusBase

    public class SleepLevelStatusBaseOP:AnySleepLevelStatusOp, ISubjection
    {
        protected SleepLevelOp sleepLevelOp = new SleepLevelOp();

        public SleepLevelStatusBaseOP(int propID, int statusType) :
            base(propID, statusType)
        {
        }

        public override void SetAdaptor(Adaptor adaptor)
        {
            this.sleepLevelOp.SetAdaptor(adaptor);
            base.SetAdaptor(adaptor);
        }


        public override void SetTarget(Target target)
        {
            this.sleepLevelOp.SetTarget(target);
            base.SetTarget(target);
        }


        public override int init(string modelName, int propID)
        {
            this.sleepLevelOp.init(modelName, 5131);
            return base.init(modelName, propID);
        }


        private bool IsAllowSet(Object idparam)
        {
            return this.sleepLevelOp.IsAllowSet(idparam, this.propID);
        }


        public override RequestResult SetProperty(Object idparam, Object value)
        {
            // Recomputed on every call, so when the companion refuses, the base SetProperty
            // returns OP_NOT_SUPPORTED before it checks anything else.
            this.AllowSet = this.IsAllowSet(idparam);
            return base.SetProperty(idparam, value);
        }


        public Dictionary<int,RequestResult> RelatedProps 
        {
            set { this.sleepLevelOp.RelatedProps = value; }
        }

        public List<int> RelatedPropIDs
        {
            get { return this.sleepLevelOp.RelatedPropIDs; }
        }
    }



    #endregion
}
