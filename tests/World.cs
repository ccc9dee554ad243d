using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's world is one for the whole process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Platypus.Tests {
    /// <summary>
    /// Each test starts from an empty world and runs its frames through the stand-in engine.
    /// </summary>
    public abstract class World {
        protected World() {
            Host.Reset(null);
        }

        protected static void Frames(int count) {
            for (int i = 0; i < count; i++) {
                Host.Frame(new KeyCode[0], new Dictionary<string, float>());
            }
        }

        protected static void Frame(Dictionary<string, float> axes, params KeyCode[] held) {
            Host.Frame(held, axes);
        }
    }
}
