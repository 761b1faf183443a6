/*
 * Bundles a project identifier and an action identifier into one read-only argument object.
 * Constructors accept Guids, strings to parse, or a project path plus subproject path. Properties
 * are get-only, so values are set only in a constructor, and any property a constructor leaves out
 * keeps its default: Guid.Empty or null.
 */
using System;

namespace CyneRex.LogControl
{
    public class ErrorActionArgs
    {
        public Guid ProjectGuid { get; }

        public string SubprojectPath { get; }

        public Guid ActionGuid { get; }

        public string ProjectPath { get; }

        public ErrorActionArgs(string projectGuid, string actionGuide)
        {
            Guid tempProject;
            // A string that fails to parse, null included, gives Guid.Empty instead of throwing;
            // for example, "abc" leaves ProjectGuid as Guid.Empty.
            if (Guid.TryParse(projectGuid, out tempProject))
                ProjectGuid = tempProject;
            else
                ProjectGuid = Guid.Empty;
            Guid tempAction;
            if (Guid.TryParse(actionGuide, out tempAction))
                ActionGuid = tempAction;
            else
                ActionGuid = Guid.Empty;
        }

        public ErrorActionArgs(Guid projectGuid, Guid actionGuide)
        {
            this.ProjectGuid = projectGuid;
            this.ActionGuid = actionGuide;
        }

        /// <summary>
        /// ProjectGuid stays Guid.Empty here, so the project is known only by its path.
        /// </summary>
        public ErrorActionArgs(string projectPath, Guid actionGuide)
        {
            this.ProjectPath = projectPath;
            this.ActionGuid = actionGuide;
        }

        public ErrorActionArgs(Guid projectGuid, Guid actionGuide, string projectPath, string subprojectPath)
        {
            this.ProjectPath = projectPath;
            this.ProjectGuid = projectGuid;
            this.SubprojectPath = subprojectPath;
            this.ActionGuid = actionGuide;
        }
    }
}
