/*
 * Lets a stream stand in for its 32-bit unsigned Value: conversion, equality, hashing and text all
 * read Value, and resume state round-trips as decimal text.
 */
#region Using Directives

using System;
using System.IO;

#endregion

namespace Galralia.Internal
{
  abstract partial class ValueProviderStream: PStream
  {
    public abstract UInt32 Value
    {
      get;
    }


    public abstract PStream Stream(PStream stream);


    /// <summary>
    /// Parses decimal text, in the form GetResumeState writes it, and passes the number to the
    /// UInt32 overload of Init.
    /// </summary>
    public virtual void Init(string resumeState)
    {
      Init(UInt32.Parse(resumeState));
    }


    public virtual string GetResumeState(string resumeState)
    {
      return Value.ToString();
    }


    public static implicit operator UInt32(ValueProviderStream c)
    {
      return c.Value;
    }


    public override bool Equals(object o)
    {
      // Any other object matches only a boxed UInt32 of equal value, so a boxed int 5 does not.
      if (o is ValueProviderStream)
        return Value.Equals(((ValueProviderStream)o).Value);
      else
        return Value.Equals(o);
    }


    public static bool operator ==(ValueProviderStream a, ValueProviderStream b)
    {
      // The casts to object avoid recursing into this operator; two nulls are equal, and one null
      // is not.
      if (((object)a == null) || ((object)b == null))
        return object.Equals(a, b);

      return a.Value == b.Value;
    }


    public static bool operator !=(ValueProviderStream a, ValueProviderStream b)
    {
      return !(a == b);
    }


    public static bool operator ==(ValueProviderStream a, UInt32 b)
    {
      return a.Value == b;
    }


    public static bool operator !=(ValueProviderStream a, UInt32 b)
    {
      return !(a.Value == b);
    }


    public override string ToString()
    {
      // Hex, unlike the decimal resume state: 255 gives "ff".
      return Value.ToString("x");
    }


    public override int GetHashCode()
    {
      return Value.GetHashCode();
    }
  }
}
