using System;
using System.Text;

namespace PelriRia.SharePoint.Explorer.CodeForm.CodeTemplates
{
    class MLVBCodeTemplate : MLBaseCodeTemplate
    {
        public override string GenerateTemplate()
        {
            throw new NotImplementedException();
        }
    }
}
