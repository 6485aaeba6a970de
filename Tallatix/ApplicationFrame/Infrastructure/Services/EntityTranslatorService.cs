// Own code: missing class of this part, written from its callers (SmartClientApplication,
// UserControlShellApplication) and 109's IEntityTranslatorService, IEntityTranslator.
using System;
using System.Collections.Generic;

namespace Tallatix.ApplicationFrame.Infrastructure.Services
{
    /// <summary>
    /// Translates entities through the first registered translator that can.
    /// </summary>
    public class EntityTranslatorService : IEntityTranslatorService
    {
        private readonly List<IEntityTranslator> _translators = new List<IEntityTranslator>();

        public void RegisterEntityTranslator(IEntityTranslator translator)
        {
            _translators.Add(translator);
        }

        public void RemoveEntityTranslator(IEntityTranslator translator)
        {
            _translators.Remove(translator);
        }

        public bool CanTranslate(Type targetType, Type sourceType)
        {
            return Find(targetType, sourceType) != null;
        }

        public bool CanTranslate<TTarget, TSource>()
        {
            return CanTranslate(typeof(TTarget), typeof(TSource));
        }

        public object Translate(Type targetType, object source)
        {
            IEntityTranslator translator = Find(targetType, source.GetType());
            if (translator == null)
            {
                throw new EntityTranslatorException("No translator from " + source.GetType().FullName + " to " + targetType.FullName + ".");
            }
            return translator.Translate(this, targetType, source);
        }

        public TTarget Translate<TTarget>(object source)
        {
            return (TTarget)Translate(typeof(TTarget), source);
        }

        private IEntityTranslator Find(Type targetType, Type sourceType)
        {
            return _translators.Find(t => t.CanTranslate(targetType, sourceType));
        }
    }
}
