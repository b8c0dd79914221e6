/*
 * A serializable pair of values chosen by a bool, with non-generic Brush and Double variants for
 * places that need a closed type.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace ValueConverters.Lockchart {
  [DataContract]
  public class BoolConverterParameter<T> : IBoolConverterParameter {
    [DataMember]
    public T True { get; set; }

    [DataMember]
    public T False { get; set; }

    /// <summary>
    /// The chosen T is boxed to object.
    /// </summary>
    public object GetResult(bool value) => value ? True : False;
  }

  [DataContract]
  public class BrushBoolConverterParameter : BoolConverterParameter<Brush> {
  }

  [DataContract]
  public class DoubleBoolConverterParameter : BoolConverterParameter<Double> {
  }
}
