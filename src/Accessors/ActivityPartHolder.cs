/*
 * Shares one ActivityPart through a static field, at its default until assigned.
 */
using UnityEngine;

namespace Accessors {
internal sealed class ActivityPartHolder {
		internal static ActivityPart Value; 
}
}
