// Plain stand-in for the RIA Services server side, which no registry serves: only what
// ChinookDomainService and its host call. Submit plays the host's part for one change set.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;

namespace System.Web.Ria
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EnableClientAccessAttribute : Attribute
    {
    }
}

namespace System.Web.DomainServices
{
    public enum ChangeOperation
    {
        Insert,
        Update,
        Delete
    }

    public class ChangeSetEntry
    {
        public ChangeOperation Operation { get; set; }

        public object Entity { get; set; }

        public object OriginalEntity { get; set; }
    }

    public class ChangeSet
    {
        public ChangeSet(IEnumerable<ChangeSetEntry> changeSetEntries)
        {
            this.ChangeSetEntries = changeSetEntries.ToList();
        }

        public IList<ChangeSetEntry> ChangeSetEntries { get; }

        public TEntity GetOriginal<TEntity>(TEntity clientEntity) where TEntity : class =>
            (TEntity)this.ChangeSetEntries.First(e => e.Entity == clientEntity).OriginalEntity;
    }

    public abstract class DomainService
    {
        protected ChangeSet ChangeSet { get; private set; }

        // Runs each entry's Insert, Update or Delete method for the entity's type, then persists.
        public bool Submit(ChangeSet changeSet)
        {
            this.ChangeSet = changeSet;
            foreach (var entry in changeSet.ChangeSetEntries)
            {
                this.GetType().GetMethod(entry.Operation.ToString() + entry.Entity.GetType().Name)
                    .Invoke(this, new[] { entry.Entity });
            }
            return this.PersistChangeSet();
        }

        protected abstract bool PersistChangeSet();
    }
}

namespace System.Web.DomainServices.Providers
{
    public abstract class LinqToEntitiesDomainService<TContext> : DomainService where TContext : ObjectContext, new()
    {
        private TContext objectContext;

        protected TContext ObjectContext => this.objectContext ??= new TContext();

        protected override bool PersistChangeSet()
        {
            this.ObjectContext.SaveChanges();
            return true;
        }
    }

    public static class ObjectContextExtensions
    {
        // Attaches the current copy, then takes the original values, so only changed columns are written.
        public static void AttachAsModified<TEntity>(this ObjectContext objectContext, TEntity current, TEntity original) where TEntity : IEntityWithKey
        {
            objectContext.Attach(current);
            objectContext.ObjectStateManager.GetObjectStateEntry(current).ApplyOriginalValues(original);
        }
    }
}
