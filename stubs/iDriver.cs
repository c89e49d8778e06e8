// Stand-in for the device driver library QUADANIX.iDriverLib, which can't be had here.
// An in-memory device: its tags hold their last written value and report each write as a change.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace QUADANIX.iDriverLib
{
    public interface ITag
    {
        string Value { get; }

        event EventHandler TagValueChanged;

        void ASynWrite(string value);
    }

    public class iDriver : Component, ISupportInitialize
    {
        readonly Dictionary<string, ITag> tags = new Dictionary<string, ITag>();

        public event Action ConstructionCompleted;

        public ITag AddTag(string name)
        {
            ITag tag = new Tag();
            tags[name] = tag;
            return tag;
        }

        public ITag GetTagByName(string name)
        {
            return tags.TryGetValue(name, out ITag tag) ? tag : null;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ConstructionCompleted?.Invoke();
        }

        class Tag : ITag
        {
            public string Value { get; private set; }

            public event EventHandler TagValueChanged;

            public void ASynWrite(string value)
            {
                Value = value;
                TagValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
