/*
 * A base for project creators that keeps the builder given to its constructor, which builds
 * GTCreoProjectDto projects. Copying from a template and creating a new project in a group are
 * left to subclasses.
 */
using Shared.DApp.Generic;

namespace GARDENOR.Shared.DApp.Generic
{
    public abstract class GTAbstractProjectCreator<B> : IGTProjectCreator
        where B : IGTProjectBuilder<DB.DTO.GTCreoProjectDto>
    {
        public B Builder { get; }

        #region Constructors

        protected GTAbstractProjectCreator(B builder)
        {
            Builder = builder;
        }

        #endregion Constructors

        #region Methods

        public abstract IGTGenericProject Copy(object tpl);

        public abstract bool CreateNew(GTProjectGroup group);

        #endregion Methods
    }
}
