// Stand-in for the NinjaTrader 7 platform: namespaces that some files import but use nothing from.
// An empty namespace does not survive in a referenced assembly, so this file is compiled into RalraVia.
namespace NinjaTrader.NinjaScript { }
namespace NinjaTrader.Framework.Plugins { }
namespace NinjaTrader.Gui.SuperDom { }
