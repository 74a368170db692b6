/*
 * Keeps a single LoadingWindow reference in a static field shared by callers.
 */
using UnityEngine;

namespace Accessors {
internal sealed class LoadingWindowHolder {
		internal static LoadingWindow Value; 
}
}
