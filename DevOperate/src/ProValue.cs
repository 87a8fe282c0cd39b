using System;
using System.Reflection;

namespace DevOperate
{
	/// <summary>
	/// Base of the parameter value classes (Gain, Peq, ...). It holds no fields: the public
	/// fields of a value class are exactly its device payload.
	/// </summary>
	[Serializable]
	public abstract class ProValue : ICloneable
	{
		/// <summary>Deep copy (arrays are copied too).</summary>
		public virtual object Clone()
		{
			ProValue value = (ProValue)MemberwiseClone();
			foreach (FieldInfo fi in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Array arr = fi.GetValue(this) as Array;
				if (arr != null)
				{
					fi.SetValue(value, arr.Clone());
				}
			}
			return value;
		}

		/// <summary>
		/// Copies into target every public field in which this object differs from oldObj.
		/// </summary>
		protected void LinkFields(ProValue oldObj, ProValue target)
		{
			if (oldObj == null || target == null) return;
			foreach (FieldInfo fi in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object newVal = fi.GetValue(this);
				if (!Equals(newVal, fi.GetValue(oldObj)))
				{
					fi.SetValue(target, newVal);
				}
			}
		}
	}
}
