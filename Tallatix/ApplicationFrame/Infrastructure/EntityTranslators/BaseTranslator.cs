/*
 * Gives entity translators a typed front end and a two-way base class. BaseTranslator reduces its
 * generic CanTranslate and Translate overloads to the abstract Type-based ones and casts the
 * result to the requested type. EntityMapperTranslator accepts exactly the pair of its two type
 * parameters, in either direction. It dispatches Translate on the target type to one of two
 * abstract conversion methods that subclasses supply.
 */
using System;

using Tallatix.ApplicationFrame.Infrastructure.Services;

namespace Tallatix.ApplicationFrame.Infrastructure.EntityTranslators
{
  public abstract class BaseTranslator : IEntityTranslator
  {
    public abstract bool CanTranslate(Type targetType, Type sourceType);

    public bool CanTranslate<TTarget, TSource>()
    {
      return CanTranslate(typeof (TTarget), typeof (TSource));
    }

    public abstract object Translate(IEntityTranslatorService service, Type targetType, object source);

    public TTarget Translate<TTarget>(IEntityTranslatorService service, object source)
    {
      // The cast throws InvalidCastException when the Type-based Translate returns an object that
      // is not a TTarget.
      return (TTarget) Translate(service, typeof (TTarget), source);
    }
  }

  public abstract class EntityMapperTranslator<TBusinessEntity, TServiceEntity> : BaseTranslator
  {
    public override bool CanTranslate(Type targetType, Type sourceType)
    {
      // Type equality is exact, so a subclass of either entity type is not accepted. For example,
      // a derived business entity passed as the source type returns false.
      return targetType == typeof (TBusinessEntity) && sourceType == typeof (TServiceEntity) ||
             targetType == typeof (TServiceEntity) && sourceType == typeof (TBusinessEntity);
    }

    public override object Translate(IEntityTranslatorService service, Type targetType, object source)
    {
      // The target type alone picks the direction, and the source is then cast, so a source of the
      // wrong type throws InvalidCastException. When both type parameters are the same type, this
      // branch always wins.
      if (targetType == typeof (TBusinessEntity))
      {
        return ServiceToBusiness(service, (TServiceEntity) source);
      }
      if (targetType == typeof (TServiceEntity))
      {
        return BusinessToService(service, (TBusinessEntity) source);
      }
      // Reached only for a target that is neither entity type, which is the case where
      // CanTranslate returns false.
      throw new EntityTranslatorException();
    }

    protected abstract TServiceEntity BusinessToService(IEntityTranslatorService service, TBusinessEntity value);

    protected abstract TBusinessEntity ServiceToBusiness(IEntityTranslatorService service, TServiceEntity value);
  }
}
